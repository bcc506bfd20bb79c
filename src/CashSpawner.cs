/*
 * Keeps a pool of pooledAmount coin objects, each a random pick from the cash prefabs. While
 * cashFlow is set, it shows one at the spawner's position every 0.3 seconds until 15 have
 * appeared, then clears cashFlow.
 */
using UnityEngine;
using System.Collections.Generic;

public class CashSpawner : MonoBehaviour {
	public GameObject[] cash;
	public bool cashFlow;
	private List<GameObject> moneys;
	public float timer=0.3f;
	public int pooledAmount=20;
	public int maxAmount;

	void Awake(){
		// The pool is built once; disabling and enabling the spawner keeps it.
		moneys=new List<GameObject>();
		for (int i = 0; i < pooledAmount; i++) {
			GameObject obj=(GameObject)Instantiate(cash[Random.Range(0,cash.Length)]);
			obj.SetActive(false);
			moneys.Add(obj);
		}
	}

	void OnDisable(){
		CancelInvoke();
	}
	
	// Update is called once per frame
	void Update () {
		if (cashFlow) {
			timer-=1*Time.deltaTime;
			if (timer<=0) {
				timer=0.3f;
				SprayCash();
				maxAmount=maxAmount+1;
			}
			if (maxAmount>=15) {
				cashFlow=false;
				maxAmount=0;
			}

		}


	
	}
	

	public void SprayCash(){
		for (int i = 0; i < moneys.Count; i++) {
			// The first inactive coin is reused; when all are active the call shows nothing.
			if (!moneys[i].activeInHierarchy) {
				moneys[i].transform.position=transform.position;
				moneys[i].transform.rotation=transform.rotation;
				moneys[i].SetActive(true);
				break;
			}
		}
	}
}
