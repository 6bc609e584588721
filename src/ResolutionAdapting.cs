/*
 * Declares two plain data classes that Unity can serialize and show in the Inspector: an element's
 * edge, min, max and pivot values, and six sprite slots.
 */
using UnityEngine;

[System.Serializable]
public class Element {
    public bool useCurrentSetup = false;
    public float Left;
    public float Top;
    public float Right;
    public float Bottom;
    public Vector2 Min;
    public Vector2 Max;
    public Vector2 Pivot;
}
[System.Serializable]
public class Sprites {
    public Sprite wide;
    public Sprite ultraWide;
    public Sprite tab;
    public Sprite premiumWide;
    public Sprite premiumUltraWide;
    public Sprite premiumTab;
}
