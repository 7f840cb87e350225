/*
 * Moves its object toward target by speed world units per second each frame, and destroys the
 * object 0.8 seconds after each enable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KretanjeZvezdica : MonoBehaviour
{
    public Vector3 target;
    public float speed;

    void OnEnable()
    {
        StartCoroutine("UnistiSe");
    }

    IEnumerator UnistiSe()
    {
        yield return new WaitForSeconds(.8f);
        Destroy(gameObject);
    }

    void Update()
    {
        float step = speed * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position, target, step);
    }
}
