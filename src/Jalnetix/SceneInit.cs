/*
 * Unity component whose Start coroutine waits 1.5 seconds and then begins loading the scene named
 * Scene asynchronously.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using DG.Tweening;

namespace Jalnetix
{

    public class SceneInit : MonoBehaviour
    {
        // Use this for initialization
        IEnumerator Start()
        {
            yield return new WaitForSeconds(1.5f);
            SceneManager.LoadSceneAsync("Scene");
        }
    }
}
