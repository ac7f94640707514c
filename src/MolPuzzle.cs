using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Gem dial: each arrow turns it by its value, and within every level the gems move that many slots
/// round, in row order. Solved when every slot holds the gem named in its conatinerName.
/// </summary>
public class MolPuzzle : MonoBehaviour
{
    public GemSlot[] slots;

    public string eventName;

    public void TarczaMove(int value)
    {
        foreach (var level in slots.GroupBy(s => s.level))
        {
            List<GemSlot> ring = level.OrderBy(s => s.row).ToList();
            List<string> gems = ring.Select(s => s.GetReference()).ToList();
            for (int i = 0; i < ring.Count; i++)
            {
                // A negative value turns the dial back; the index wraps round the ring either way.
                int target = ((i + value) % ring.Count + ring.Count) % ring.Count;
                ring[target].SetReferences(gems[i]);
            }
        }

        List<bool> tL = new List<bool>();

        foreach (GemSlot s in slots)
        {
            s.SetContainer();
            tL.Add(s.container == s.conatinerName);
        }

        PlaySound.PlayName("stone_fall", 1);

        if (MainFunction.CheckBoolList(tL))
        {
            MainFunction.AddGameEvent(eventName);
        }
    }
}
