/*
 * Publishes prefabs assigned in the Inspector into static members of Global when this object
 * wakes, so other code can reach them without a reference to this component. Awake does all the
 * work and Update is empty. Code that reads these Global members before this Awake runs sees
 * values this component has not yet set.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
public class EEF : MonoBehaviour
{
    public GameObject NewEffect_3;
    public GameObject NewEffect_4;
    public GameObject NewEffect_5;
    public GameObject NewEffect_6;
    public GameObject Explosion_12;
    public GameObject No1, No2, No3, No4, No5, No6, No7, No8, No9, No10, No11, No12, No13, bloodsmall, addBloodEff, wizardsBallEff, wizardslightEff, ENHeff, baojiBoom,egateWallBehit;
    // Use this for initialization
    void Awake()
    {
        // Strips the suffix Unity adds to instantiated copies, e.g. "EEF(Clone)" becomes "EEF".
        gameObject.name = gameObject.name.Replace("(Clone)", string.Empty);
        // Keys are enum member names as strings, e.g. "Archers"; another instance waking would
        // reassign the same keys.
        Global.No[Chacter.Archers.ToString()] = No1;
        Global.No[Chacter.ArmouredSwordsmen.ToString()] = No2;
        Global.No[Chacter.EagleWarrior.ToString()] = No3;
        Global.No[Chacter.FeudalKnights.ToString()] = No4;
        Global.No[Chacter.Peasants.ToString()] = No5;
        Global.No[Chacter.Pikemen.ToString()] = No6;
        Global.No[Chacter.RoyalGuards.ToString()] = No7;
        Global.No[Chacter.RoyalKnights.ToString()] = No8;
        Global.No[Chacter.SergeantSwordsmen.ToString()] = No9;
        Global.No[Chacter.Swordsmen.ToString()] = No10;
        Global.No[Chacter.Warlock.ToString()] = No11;
        Global.No[Chacter.Wizards.ToString()] = No12;
        Global.No[Chacter.Coins.ToString()] = No13;
        Global.bloodsmall = bloodsmall;
        Global.addBloodEff = addBloodEff;
        Global.wizardsBallEff = wizardsBallEff;
        Global.wizardslightEff = wizardslightEff;
        Global.ENHeff = ENHeff;
        // Explosion_12 is published under a different name, boom.
        Global.boom = Explosion_12;
        Global.baojiBoom = baojiBoom;
        Global.egateWallBehit = egateWallBehit;
    }
    
    // Update is called once per frame
    void Update()
    {
    }
}
