/*
 * Holds a tile prefab, the containers, an int list and a GameObject list, and its OnGUI body is
 * empty.
 */
using UnityEngine;
using System.Collections.Generic;
using HZMahJong.Game;

namespace SelneZa.HuaPai
{
public class HuaPaiController : MonoBehaviour {

    public GameObject prefab;
    public HuaPaiContainer[] containers;
    List<int> Values = new List<int>();
    void OnGUI()
    {
    }
    List<GameObject> mPool = new List<GameObject>();
}
}
