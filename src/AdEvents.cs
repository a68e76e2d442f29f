/*
 * Serializable data record holding a game state, an ad type and two integer settings.
 */
using UnityEngine;
using System;


[System.Serializable]
public class AdEvents
{
    public GameState gameEvent;
    public AdType adType;
    public int everyLevel;
    public int calls;

}
