/*
 * Spawns a random prefab from clicabelObjects every delay seconds at a random point within range
 * of centerPoint on each axis, at z = 0.
 */
using System.Collections;
using UnityEngine;

public class SpawnClicabelObject : MonoBehaviour
{
    public float delay = 1.0f; 
    public float range = 1.0f;

    public Transform centerPoint;

    public GameObject[] clicabelObjects;

    private void Start()
    {
        StartCoroutine(SpawnCoroutine());
    }

    private IEnumerator SpawnCoroutine()
    {
        while (true) 
        {
            // The int overload of Random.Range excludes its upper bound, so indices run from 0 to
            // Length - 1.
            Instantiate(
                clicabelObjects[Random.Range(0, clicabelObjects.Length)],

                new Vector3(
                    Random.Range(-range, range) + centerPoint.position.x,
                    Random.Range(-range, range) + centerPoint.position.y,
                    0f ), 
                Quaternion.identity);

            yield return new WaitForSeconds(delay);
        }
    }
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        // Spawns fall in the square around the circle drawn here, so some can land outside it.
        Gizmos.DrawWireSphere(centerPoint.position, range);
    }
}
