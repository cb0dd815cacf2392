/*
 * Defines a special board piece that clears a whole column, and a full row-and-column cross when
 * merged with a vertical or horizontal piece. matchConditions decides whether a match creates it,
 * flies clones of the linked pieces into the target cell, and then spawns battle characters
 * through creat. performPower and powerMatched launch the clearing coroutines. Each clearing
 * routine queues staggered destruction outward from a centre cell and, while scanning the line,
 * groups normal pieces by tracker number, pulling each set of three together with tweens. The
 * fields boomcolor and tepnewpos are scratch values overwritten on each use, not state kept
 * between calls.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("JMF/Pieces/VerticalPiece")]
public class VerticalPiece : PieceDefinition
{
	/// <summary>
	/// Color component of the most recently spawned burst effect; creat reassigns it before each
	/// use.
	/// </summary>
	private boomColor boomcolor;
	/// <summary>
	/// Target of the latest three-of-a-kind pull, set in the scan loops just before the first two
	/// pieces of a set are moved.
	/// </summary>
	private Vector3 tepnewpos;
	/// <summary>
	/// Starts the column clear as a coroutine and returns false at once, so callers do not wait
	/// even though the clear runs over later frames.
	/// </summary>
	public override bool performPower(int[] arrayRef) {  // returns true if animating.
		StartCoroutine(doPowerVertical(arrayRef));
		return false;
	}
	
	/// <summary>
	/// Any vertical or horizontal partner counts as mergeable; with execute false this only reports
	/// that, so a swap can be probed without starting the cross clear.
	/// </summary>
	public override bool powerMatched(int posX1, int posY1, int posX2, int posY2, bool execute, PieceDefinition thisPd, PieceDefinition otherPd){ // return true if this CAN merge with other in any way

		if((otherPd is VerticalPiece) || (otherPd is HorizontalPiece)) {
			if (execute) {
				StartCoroutine(doPowerMergeVH(posX1, posY1, posX2, posY2));
			}
			return true;
		}
		return false;
	}
	
	//base this specical piece's creation upon certain conditions
	public override bool matchConditions(int xPos, int yPos,
                                          List<Board> linkedCubesX, List<Board> linkedCubesY) {
		// Only the horizontal run decides creation: three or more linked pieces in X qualify, and
		// the Y list is then animated as well whatever its length.
		if(linkedCubesX.Count >2)  
		{
			foreach (Board gps in linkedCubesX)
			{
				// Each linked piece is cloned rather than moved, so the real piece stays put; the
				// clone flies to the target cell, stretches along X and is destroyed after 0.2 s,
				// the length of the move tween.
				GameObject newtepo = (GameObject) Instantiate(gps.piece.thisPiece,
				                      gps.piece.thisPiece.transform.position, Quaternion.identity);
				LeanTween.move(newtepo, gm.board[xPos,yPos].piece.position, 0.2f).setEase(LeanTweenType.easeInBack);
				LeanTween.scale(newtepo, new Vector3(1.5f,1,1), 0.1f).setEase(LeanTweenType.easeInBack);
				Destroy(newtepo, 0.2f);
			}
			
			foreach (Board gps in linkedCubesY)
			{
				GameObject newtepo = (GameObject) Instantiate(gps.piece.thisPiece, gps.piece.thisPiece.transform.position, Quaternion.identity);
				LeanTween.move(newtepo, gm.board[xPos,yPos].piece.position, 0.2f).setEase(LeanTweenType.easeInBack);
				// Clones from the vertical run stretch along Y instead, following their run's
				// direction.
				LeanTween.scale(newtepo, new Vector3(1,1.6f,1), 0.1f).setEase(LeanTweenType.easeInBack);
				Destroy(newtepo, 0.2f);
			}
			
			// The character comes from the ChacterFlag on the target cell's piece, read now
			// because creat clears that cell.
			Chacter tchacter = (gm.board[xPos,yPos].piece.thisPiece.GetComponent<ChacterFlag>().chacter);
			// Returns true at once; the cell clear and character spawns happen in creat after the
			// 0.2 s fly-in.
			StartCoroutine(creat(xPos, yPos, tchacter));
			return true;
			
		}
		return false;
	}
	
	/// <summary>
	/// Spawns the same character twice, 0.2 s apart: each round shows a burst tinted with the
	/// character's color (skipped on low-end devices), a jumping animation object that lives 2 s,
	/// and a BattleManager character.
	/// </summary>
	IEnumerator  creat(int x,int y,Chacter tchacter )
	{
		// Waits out the clone fly-in, so the cell is cleared only after the clones arrive.
		yield return new WaitForSeconds(0.2f);
		
		gm.board[x,y].destroyBox(false);
		
		Vector3 newposs = new Vector3(gm.board[x,y].position.x, gm.board[x,y].position.y, gm.board[x,y].position.z-8);
		if(!Global.isLowDevice)
		{
		GameObject boomtep = CFX_SpawnSystem.GetNextObject(Global.boom, true);
		boomcolor = boomtep.GetComponent<boomColor>();
		boomcolor.setColor(Global.ChacterColor[tchacter]);
		boomtep.transform.position =newposs;
		}
		
		Vector3 newpos = new Vector3(gm.board[x,y].position.x, gm.board[x,y].position.y -1.5f, gm.board[x,y].position.z -42);
		GameObject teo = (GameObject)Instantiate(BattleManager.ChactAnimi[tchacter.ToString()], newpos, Quaternion.identity);	
		teo.AddComponent<doJump>();
		Destroy (teo, 2.0f);
		
		BattleManager.CreatCharacater(tchacter);
		
		yield return new WaitForSeconds(0.2f);
		
		// This second round repeats the first at the same positions, so each creation yields two
		// characters.
		if(!global::Global.isLowDevice)
		{
			GameObject boomtep1 = CFX_SpawnSystem.GetNextObject(Global.boom, true);
			boomcolor = boomtep1.GetComponent<boomColor>();
			boomcolor.setColor(Global.ChacterColor[tchacter]);
			boomtep1.transform.position =newposs;
		}

		
		GameObject teo1 = (GameObject)Instantiate(BattleManager.ChactAnimi[tchacter.ToString()], newpos, Quaternion.identity);	
		teo1.AddComponent<doJump>();
		Destroy (teo1, 2.0f);
		
		BattleManager.CreatCharacater(tchacter);
	}
	
	/// <summary>
	/// Plays the creation sound, waits 0.18 s, plays the HEBIN animation, then converts the cell
	/// into this piece only if it still holds a normal, horizontal or vertical piece, hitting its
	/// panel and locking it for 0.3 s.
	/// </summary>
	IEnumerator doeff (int xPos, int yPos){
		JMFUtils.gm.audioScript.playSound(PlayFx.ARROWCREAT, 0);
		
		yield return new WaitForSeconds(.18f);
		
		gm.animScript.doAnim(animType.HEBIN, xPos, yPos, 100);
		
		if (gm.board[xPos,yPos].isFilled) {
			if (((gm.board[xPos,yPos].piece.pd is NormalPiece) ) ||gm.board[xPos,yPos].piece.pd is HorizontalPiece || gm.board[xPos,yPos].piece.pd is VerticalPiece) {
				gm.board[xPos,yPos].convertToSpecial(this);
				gm.board[xPos,yPos].panelHit();
				StartCoroutine(gm.lockJustCreated(xPos,yPos,0.300f));
			}
		}
	}

	/// <summary>
	/// pos[0] is the column and pos[1] the row of the activating piece.
	/// </summary>
	IEnumerator doPowerVertical(int[] pos) { // pos = originating matched gems in a row.

		// Stays 1 if the activating piece or its PieceTracker cannot be read; the exception is
		// logged and the effect goes on.
		int g=1;
		try{
			g = gm.board[pos[0],pos[1]].piece.thisPiece.GetComponent<PieceTracker>().Number;
		}catch(Exception e)
		{
			Debug.Log(e);
		}
		yield return new WaitForSeconds(.02f); //let the "scale up" routine run for a bit.
		
		gm.audioScript.playSound(PlayFx.ARROWFX, 0);

		float delayPerPiece = 0.08f;
		int mScore = 60;
		gm.animScript.doAnim(animType.ARROWV, pos[0], pos[1],g);


		// Indexed by tracker number, so numbers must lie in 0 to 10. A count of 3 triggers a pull
		// and resets to 0, so seven of one number in a column give two pulls and one leftover.
		int[] iCount = new int[11];

		Dictionary<int,List<Vector2>> tepdic = new Dictionary<int, List<Vector2>>();;
		
		// One pass both groups pieces and queues destruction: at step y, the cells y above and y
		// below the origin go at 0.08 × y seconds, so with origin row 4, rows 2 and 6 go at 0.16
		// s; at y = 0 both checks queue the origin itself.
		for(int y=0 ; y<gm.boardHeight ; y++ )
		{
			// Special pieces and covered cells are left out of the grouping but are still
			// destroyed by the ripple below.
			if(gm.board[pos[0],y].piece !=null && gm.board[pos[0],y].piece.pd is NormalPiece && gm.board[pos[0],y].panelFront.pnd is EmptyPanel)
			{
				int thenum = gm.board[pos[0],y].piece.thisPiece.GetComponent<PieceTracker>().Number;

				if(!tepdic.ContainsKey(thenum))
				{
					tepdic.Add(thenum,new List<Vector2>());
				}
				tepdic[thenum].Add(new Vector2(pos[0],y));
				iCount[thenum]++;
				
				// The third piece's position becomes the target; the first two slide there at z =
				// -1 and stretch along Y, and resetScale restores them when the stretch ends.
				if(iCount[thenum]==3)
				{
					tepnewpos =  gm.board[pos[0],y].piece.position;
					tepnewpos = new Vector3(tepnewpos.x,tepnewpos.y,-1);
					LeanTween.move(gm.board[(int)tepdic[thenum][0].x,(int)tepdic[thenum][0].y].piece.thisPiece, tepnewpos, 0.3f).setEase(LeanTweenType.easeInBack);
					GameObject tep1 = gm.board[(int)tepdic[thenum][0].x,(int)tepdic[thenum][0].y].piece.thisPiece;
					LeanTween.scale(tep1, new Vector3(1f,1.8f,1), 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(f => resetScale(tep1));
					LeanTween.move(gm.board[(int)tepdic[thenum][1].x,(int)tepdic[thenum][1].y].piece.thisPiece, tepnewpos, 0.3f).setEase(LeanTweenType.easeInBack);
					GameObject tep2 = gm.board[(int)tepdic[thenum][1].x,(int)tepdic[thenum][1].y].piece.thisPiece;
					LeanTween.scale(tep2, new Vector3(1f,1.8f,1), 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(f => resetScale(tep2));
					
					// Clearing the list and the count lets the next three of that number form a
					// new set.
					tepdic[thenum].Clear();
					doeffok(pos[0],y,thenum);
					
					iCount[thenum]=0;
					
				
				}		
			}
			if(pos[1] - y >=0)
			{
				StartCoroutine(gm.destroyInTime(pos[0], pos[1] - y, delayPerPiece * y, mScore));
			}
			if(pos[1] + y < gm.boardHeight)
			{
				StartCoroutine(gm.destroyInTime(pos[0], pos[1] + y, delayPerPiece * y, mScore));
			}
		}
	}

	/// <summary>
	/// Waits gemSwitchSpeed after starting the merge so the pieces finish combining before the
	/// clear; the cross is centred on the second position.
	/// </summary>
	IEnumerator doPowerMergeVH(int posX1, int posY1, int posX2, int posY2) { 

		gm.audioScript.playSound(PlayFx.ARROWFX, 0);
		
		StartCoroutine(gm.mergePieces(posX1, posY1, posX2, posY2, false));
		
		yield return new WaitForSeconds(gm.gemSwitchSpeed); //pause to allow merge
		
		float delayPerPiece = 0.08f;
		int mScore = 60;

		// Random.Range with ints excludes the upper bound, so g is 1 to 9.
		int g = UnityEngine.Random.Range(1,10);
		gm.animScript.doAnim(animType.ARROWVH, posX2, posY2,g);
		
		gm.board[posX1,posY1].destroyMarked(false);
		gm.board[posX2,posY2].destroyMarked(false);
		
		// Sized 15 here, so tracker numbers up to 14 fit. The counts and lists carry over from the
		// row pass into the column pass, so a set can mix pieces from both, and both passes visit
		// the centre cell.
		int[] iCount = new int[15];
		
		Dictionary<int,List<Vector2>> tepdic = new Dictionary<int, List<Vector2>>();
		

		// Row pass: ripples left and right from posX2 with delay 0.08 × x, the same pattern as the
		// column clear.
		for(int x=0 ; x<gm.boardWidth ; x++ )
		{
			if(gm.board[x,posY2].piece !=null && gm.board[x,posY2].piece.pd is NormalPiece && gm.board[x,posY2].panelFront.pnd is EmptyPanel)
			{
				int thenum = gm.board[x,posY2].piece.thisPiece.GetComponent<PieceTracker>().Number;
				
				
				if(!tepdic.ContainsKey(thenum))
				{
					tepdic.Add(thenum,new List<Vector2>());
				}
				tepdic[thenum].Add(new Vector2(x,posY2));
				iCount[thenum]++;
				
				if(iCount[thenum]==3)
				{
					tepnewpos =  gm.board[x,posY2].piece.position;
					tepnewpos = new Vector3(tepnewpos.x,tepnewpos.y,-1);
					LeanTween.move(gm.board[(int)tepdic[thenum][0].x,(int)tepdic[thenum][0].y].piece.thisPiece, tepnewpos, 0.3f).setEase(LeanTweenType.easeInBack);
					GameObject tep1 = gm.board[(int)tepdic[thenum][0].x,(int)tepdic[thenum][0].y].piece.thisPiece;
					LeanTween.scale(tep1, new Vector3(1f,1.8f,1), 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(f => resetScale(tep1));
					LeanTween.move(gm.board[(int)tepdic[thenum][1].x,(int)tepdic[thenum][1].y].piece.thisPiece, tepnewpos, 0.3f).setEase(LeanTweenType.easeInBack);
					GameObject tep2 = gm.board[(int)tepdic[thenum][1].x,(int)tepdic[thenum][1].y].piece.thisPiece;
					LeanTween.scale(tep2, new Vector3(1f,1.8f,1), 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(f => resetScale(tep2));
					tepdic[thenum].Clear();
					
					
					
						doeffok(x,posY2,thenum);

					iCount[thenum]=0;
					
				}
				
			}
			if(posX2 - x >= 0){
				StartCoroutine(gm.destroyInTime(posX2 - x,posY2, delayPerPiece * x, mScore));
			}
			
			if(posX2 + x < gm.boardWidth){
				StartCoroutine(gm.destroyInTime(posX2 + x,posY2, delayPerPiece * x, mScore));
			}
			
			
		}
		
		// Column pass: ripples up and down from posY2; pulls here stretch along X instead of Y.
		for(int y=0 ; y<gm.boardHeight ; y++ )
		{
			
			if(gm.board[posX2,y].piece !=null && gm.board[posX2,y].piece.pd is NormalPiece && gm.board[posX2,y].panelFront.pnd is EmptyPanel )
			{
				int thenum = gm.board[posX2,y].piece.thisPiece.GetComponent<PieceTracker>().Number;
				
				
				if(!tepdic.ContainsKey(thenum))
				{
					tepdic.Add(thenum,new List<Vector2>());
				}
				tepdic[thenum].Add(new Vector2(posX2,y));
				iCount[thenum]++;
				
				if(iCount[thenum]==3)
				{
					tepnewpos =  gm.board[posX2,y].piece.position;
					tepnewpos = new Vector3(tepnewpos.x,tepnewpos.y,-1);
					LeanTween.move(gm.board[(int)tepdic[thenum][0].x,(int)tepdic[thenum][0].y].piece.thisPiece, tepnewpos, 0.3f).setEase(LeanTweenType.easeInBack);
					GameObject tep1 = gm.board[(int)tepdic[thenum][0].x,(int)tepdic[thenum][0].y].piece.thisPiece;
					LeanTween.scale(tep1, new Vector3(1.5f,1f,1), 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(f => resetScale(tep1));
					LeanTween.move(gm.board[(int)tepdic[thenum][1].x,(int)tepdic[thenum][1].y].piece.thisPiece, tepnewpos, 0.3f).setEase(LeanTweenType.easeInBack);
					GameObject tep2 = gm.board[(int)tepdic[thenum][1].x,(int)tepdic[thenum][1].y].piece.thisPiece;
					LeanTween.scale(tep2, new Vector3(1.5f,1f,1), 0.2f).setEase(LeanTweenType.easeInBack).setOnComplete(f => resetScale(tep2));
					tepdic[thenum].Clear();
					
					doeffok(posX2,y,thenum);

					iCount[thenum]=0;

				}
				
			}
			if(posY2 - y >=0)
			{
				
				StartCoroutine(gm.destroyInTime(posX2, posY2 - y, delayPerPiece * y, mScore));
				
			}
			if(posY2 + y < gm.boardHeight)
			{
				
				StartCoroutine(gm.destroyInTime(posX2, posY2 + y, delayPerPiece * y, mScore));
				
			}
			
			
		}
		
	}
	
	/// <summary>
	/// Runs after each completed set but has no body, so a set yields only the tweens.
	/// </summary>
	void doeffok(int xPos, int yPos, int numco)
	{
	}
	
	/// <summary>
	/// Completion callback of the stretch tweens; returns the piece to unit scale.
	/// </summary>
	void resetScale(GameObject ob)
	{
		ob.transform.localScale = Vector3.one;
	}
}
