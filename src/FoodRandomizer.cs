/*
 * On each enable, hides all of food and shows one random entry; int Random.Range excludes
 * food.Length.
 */
using UnityEngine;

public class FoodRandomizer : MonoBehaviour {

    public GameObject [] food;

	void OnEnable () {
        int index = Random.Range(0, food.Length);
        for(int i = 0;i < food.Length;i++)
        {
            food[i].SetActive(false);
        }
        food[index].SetActive(true);

	}
}
