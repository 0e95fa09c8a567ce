/*
 * A serializable MonoBehaviour with no fields or behaviour of its own.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.Config
{
    [Serializable]
    public class ConfigManipulator : MonoBehaviour
    {

    }
}
