/*
 * At start, sets every child's Rigidbody velocity to 160 along world z.
 */
using UnityEngine;

public class Debris : MonoBehaviour
{

    void Start()
    {
        foreach (Transform T in transform)
        {
            T.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 160f);
        }
    }
}
