/*
 * Extends Collectable with back-and-forth movement along one axis between startPoint and endPoint,
 * driven by a subclass calling MoveHorizontal or MoveVertical each frame. Start caches the
 * sprite-sheet component, and both move methods and PlaySelectiveSpriteSheet forward their
 * animation arguments to it. Each move method acts only when its own axis flag is set and the
 * other is clear. Start overrides Collectable.Start without calling base, so the untagging step
 * there does not run for critters.
 */
using UnityEngine;

public class Critter : Collectable
{
    internal bool horizontalMove;
    internal bool verticalMove;

    /// <summary>
    /// Reaching a position at or above startPoint, or at or below endPoint, reverses direction, so
    /// startPoint works as the upper bound and endPoint as the lower one.
    /// </summary>
    public float startPoint = 5.150592f;
    public float endPoint = -5.40789f;
    internal float minRestTime;
    internal float maxRestTime;
    internal bool canChangeDirection;
    /// <summary>
    /// Signed speed in units per second; each reversal flips its sign, and a positive value moves
    /// toward startPoint.
    /// </summary>
    internal float moveSpeed = 1.0f;

    public Selective_cols_rows_playing_spriteSheet spriteSheetPlay;


    public Critter()
    {

    }

    public override void Start()
    {
        spriteSheetPlay = (Selective_cols_rows_playing_spriteSheet)transform.GetComponent(typeof(Selective_cols_rows_playing_spriteSheet));
    }

    public virtual void MoveHorizontal(int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps)
    {

        if (horizontalMove && !verticalMove)
        {
            float tempDeltaTime = Time.deltaTime;

            // With canChangeDirection false, the critter keeps moving past both bounds.
            if (canChangeDirection)
            {
                if (transform.position.x >= startPoint)
                {
                    // The speed is reversed, the sprite is mirrored by negating its x scale, and
                    // the position is placed 0.01 inside the bound so the next frame's test is
                    // false and does not flip it back; with the default startPoint the new x is
                    // 5.140592.
                    moveSpeed = -moveSpeed;
                    float scaleX = transform.localScale.x * -1;
                    transform.localScale = new Vector3(scaleX, transform.localScale.y, transform.localScale.z);
                    float startPointPlusOne = startPoint - 0.01f;
                    transform.position = new Vector3(startPointPlusOne, transform.position.y, transform.position.z);
                }
                if (transform.position.x <= endPoint)
                {
                    // Same reversal at the lower bound; with the default endPoint the new x is
                    // -5.39789.
                    moveSpeed = -moveSpeed;
                    float scaleX = transform.localScale.x * -1;
                    transform.localScale = new Vector3(scaleX, transform.localScale.y, transform.localScale.z);
                    float endPointSubtractOne = endPoint + 0.01f;
                    transform.position = new Vector3(endPointSubtractOne, transform.position.y, transform.position.z);
                }
            }

            // Steps by speed times frame time; at speed 1 and a 0.02 s frame it moves 0.02 units.
            transform.position = new Vector3(transform.position.x + (moveSpeed * tempDeltaTime), transform.position.y, transform.position.z);

            spriteSheetPlay.SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
        }
    }

    public virtual void MoveVertical(int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps)
    {

        if (!horizontalMove && verticalMove)
        {
            float tempDeltaTime = Time.deltaTime;

            if (canChangeDirection)
            {
                // Only the speed is reversed here; the position stays where it crossed and the
                // scale is untouched, so a critter more than one step past a bound reverses again
                // on the next frame.
                if (transform.position.y >= startPoint) moveSpeed = -moveSpeed;
                if (transform.position.y <= endPoint) moveSpeed = -moveSpeed;
            }

            float newVal = transform.position.y + (moveSpeed * tempDeltaTime);
            transform.position = new Vector3(transform.position.x, newVal, transform.position.z);

            spriteSheetPlay.SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);

        }

    }

    public virtual void DestroyObject() { }

    public override void PrintValues()
    {

        base.PrintValues();
        print("hMove " + horizontalMove);
        print("vMove " + verticalMove);

        print("sPoint " + startPoint);
        print("ePoint " + endPoint);
        print("minRestTime " + minRestTime);
        print("maxRestTime " + maxRestTime);
        print("canChangeDirection " + canChangeDirection);
        print("moveSpeed " + moveSpeed);

    }

    /// <summary>
    /// Returns the sprite player's offset on the movement axis: x when horizontalMove is set,
    /// otherwise y.
    /// </summary>
    public virtual float ReturnOffset()
    {

        if (horizontalMove) return spriteSheetPlay.offset.x;
        return spriteSheetPlay.offset.y;
    }

    public virtual void PlaySelectiveSpriteSheet(int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps)
    {
        spriteSheetPlay.SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
    }
}
