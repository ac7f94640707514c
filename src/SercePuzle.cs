/*
 * Stores the puzzle positions that SerceUiPage reads and writes.
 */
using UnityEngine;

public class SercePuzle : MonoBehaviour {
    public int[] curPos;

}
