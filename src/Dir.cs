/*
 * Names the four directions that describe stream movement and platform sprite facing.
 */
using UnityEngine;

public enum Dir { Up, Down, Left, Right }
