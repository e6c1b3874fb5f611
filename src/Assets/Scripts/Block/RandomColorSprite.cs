/*
 * Gives a SpriteRenderer a random near-white tint when it wakes, with each channel drawn on its
 * own from 0.9 to 1.0.
 */
using UnityEngine;
using System;

namespace RunawayDuffy
{
    public class RandomColorSprite : MonoBehaviour
    {
        private SpriteRenderer spriteRender;

        private void Awake()
        {
            spriteRender = GetComponent<SpriteRenderer>();
            spriteRender.color = new Color(1 - UnityEngine.Random.value * 0.1f, 1 - UnityEngine.Random.value * 0.1f, 1 - UnityEngine.Random.value * 0.1f);
        }
    }
}
