/*
 * Pairs a block type with an obstacle type for one square.
 */
using UnityEngine;

public class SquareBlocks
{
    public SquareTypes block;

    public SquareTypes obstacle;
}
