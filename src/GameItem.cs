/*
 * Serializable record for one inventory item: its name, the resource names of its small and large
 * sprites, a sprite, and lists of function and text strings.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class GameItem{
    public string itemtName;
    public string itemSpriteS;
    public string bigSpriteS;
    public List<string> itemFunction;
    public List<string> itemTxtEng;
    public Sprite itemSprite;



}
