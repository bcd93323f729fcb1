/*
 * Critter that moves horizontally and reverses at its bounds, calling MoveHorizontal every frame
 * with fixed animation arguments.
 */
using UnityEngine;

public class MoveCritter : Critter
{

    public MoveCritter() { horizontalMove = true; canChangeDirection = true; }

    public virtual void Update()
    {
        base.MoveHorizontal(6, 7, 6, 0, 6, 5);
    }
}
