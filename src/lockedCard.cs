using UnityEngine;
//used to access the locked cards and a boolean if they've been locked
public class lockedCard : MonoBehaviour
{
    public bool isLocked;
    public Sprite image;
}
