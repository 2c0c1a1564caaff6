/*
 * Parses one "|"-separated template string into the public fields of a serializable item record,
 * one field per position. The constructor splits the string with GameUtils.DisassembleString and
 * hands each part to Agreement, which converts it through Lua2CsAgreement.String2Type into the
 * field's type.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class ScrollItemTemplateData{
    public string key = string.Empty;
    public string Type = string.Empty;
	public string filePath = string.Empty;
    public bool   CanDrag = false;
    public bool   IsPaintbrush = false;
    public string Icon     = string.Empty;
    public string IconDrag = string.Empty;
    public bool   CanMultipleChoice = false;
    public string LockType = string.Empty;
    public bool   IsLocked = false;
    public bool CanGetFree = false;
    public int GoldCosted = 0;
    public string IconScale   = string.Empty;
    public string IconPosition= string.Empty;
    public string FrameAlpha  = string.Empty;
    public string TipsIconScale= string.Empty;
    public string TipsIconPosition = string.Empty;
    public string PointName = string.Empty;
    public string TemplateString = string.Empty;

    /// <summary>
    /// A null or empty string leaves every field at its default, TemplateString included. Fields
    /// are read in string order, not declaration order: filePath is the fifth part, after
    /// IsPaintbrush. Example: "a|b" sets key to "a" and Type to "b" and leaves positions 2 to 17 at
    /// their defaults.
    /// </summary>
    public ScrollItemTemplateData(string tempString){
        if(string.IsNullOrEmpty(tempString)){ return; }
        TemplateString = tempString;
        List<string> tempList = new List<string>();

        GameUtils.DisassembleString( TemplateString, ref tempList, "|" );

        this.Agreement(ref this.key,ref tempList, 0);
        this.Agreement(ref this.Type,ref tempList, 1);

        this.Agreement(ref this.CanDrag,ref tempList, 2);
        this.Agreement(ref this.IsPaintbrush,ref tempList, 3);
        this.Agreement(ref this.filePath,ref tempList, 4);
        this.Agreement(ref this.Icon,ref tempList, 5);
        this.Agreement(ref this.IconDrag,ref tempList, 6);
        this.Agreement(ref this.CanMultipleChoice,ref tempList, 7);
        this.Agreement(ref this.LockType,ref tempList, 8);
        this.Agreement(ref this.IsLocked,ref tempList, 9);
        this.Agreement(ref this.CanGetFree,ref tempList, 10);
        this.Agreement(ref this.GoldCosted,ref tempList, 11);
        this.Agreement(ref this.IconScale,ref tempList, 12);
        this.Agreement(ref this.IconPosition,ref tempList, 13);
        this.Agreement(ref this.FrameAlpha,ref tempList, 14);
        this.Agreement(ref this.TipsIconScale,ref tempList, 15);
        this.Agreement(ref this.TipsIconPosition,ref tempList, 16);
        this.Agreement(ref this.PointName,ref tempList, 17);

    }
    /// <summary>
    /// Returns without touching the field when the list is null or has no element at index, so a
    /// short string keeps the remaining defaults.
    /// </summary>
    public void Agreement<T>(ref T to,ref List<string> list, int index){
        if(list == null ||index >= list.Count){ return; }
        Lua2CsAgreement.String2Type<T>(ref to, list[index]);
    }
}
