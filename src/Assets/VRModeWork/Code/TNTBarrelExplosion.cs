/*
 * Adds nothing of its own and inherits all behaviour from MineExplosion unchanged.
 */
using UnityEngine;
using System.Collections;

public class TNTBarrelExplosion : MineExplosion
{
}
