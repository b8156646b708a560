/*
 * Empty component: Start, Update and Main do nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class bloodeffect : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
