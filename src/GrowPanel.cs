/*
 * A board panel that never moves, matches, swaps, fills or gets destroyed, and blocks matching
 * through it. Direct hits and splash damage each raise its durability by one, up to 5. Reaching 5
 * adds one to the shared WinningConditions.nowGrowCount and starts PlayOkSd.
 */
using UnityEngine;
using System.Collections;
using JMFExtensions;

[AddComponentMenu("JMF/Panels/GrowPanel")]
public class GrowPanel : PanelDefinition
{
	private bool isGrowOk = false;
	
	public override bool gotHit(BoardPanel bp)     
	{
		// At durability 5 further hits return false and do nothing. Example: 4 becomes 5 and the
		// panel counts as grown.
		if ( bp.durability < 5 )
		{
		    bp.durability++;
			playAudioVisuals(bp);
            
            JMFUtils.gm.audioScript.playSound(PlayFx.GROWP, 0);

            // Only the hit that reaches 5 passes this check, so each panel is counted once.
            if (bp.durability == 5)
            {
                WinningConditions.nowGrowCount++;
                StartCoroutine("PlayOkSd");
            }
                
			return true;
		}
		return false;
	}

    IEnumerator PlayOkSd()
    {
        // The completion sound plays 1.2 seconds after the growth that triggered it.
        yield return new WaitForSeconds(1.2f);

        NGUITools.PlaySound(JMFUtils.gm.audioScript.audioLib.ShaiZiOkFx);
    }

	
	public override bool splashDamage(BoardPanel bp)     
	{
		if (bp.durability < 5)
        {
            bp.durability++;
			playAudioVisuals(bp);

            if (bp.durability == 5)
            {
                WinningConditions.nowGrowCount++;
                StartCoroutine("PlayOkSd");
            }
            
			JMFUtils.gm.audioScript.playSound(PlayFx.GROWP, 0);
			return true;
		}
		return false;
	}
	
	
	// NEVER sinks
	public override bool allowsGravity(BoardPanel bp) 
	{
		return false;
	}

	public override bool isMatchable(BoardPanel bp) 
	{
		return false;
	}

	public override bool isSwitchable(BoardPanel bp) 
	{
		return false;
	}

	public override bool isDestructible(BoardPanel bp) 
	{
		return false;
	}

	public override bool isStealable(BoardPanel bp) 
	{
		return false;
	}

	public override bool isFillable(BoardPanel bp) 
	{
		return false;
	}

	// returns true if that space cannot be matched through
	public override bool isSolid(BoardPanel bp,bool isfront=false) 
	{
		return true;
	}
	
	
	// Called when a panel of this type is hit
	public override void playAudioVisuals(BoardPanel bp)
	{
        bp.master.gm.audioScript.playSound(PlayFx.ROCKP, 0);
        // The animation is placed by the first two entries of arrayRef.
        bp.master.gm.animScript.doAnim(animType.GROW, bp.master.arrayRef[0], bp.master.arrayRef[1], 100);
    }

}
