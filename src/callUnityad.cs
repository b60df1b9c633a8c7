/*
 * When passed 1, starts a coroutine that waits twenty yields and then asks AdsManager to show an
 * ad through one of two show methods.
 */
using UnityEngine;
using System.Collections;

public class callUnityad : MonoBehaviour {

	public static  callUnityad instance;

	// Use this for initialization
	void Start () 
	{
		// The last instance to start becomes the static reference.
		instance = this;
	}
	
	public  void   callUnity(int u )
	{
		if (u == 1)
		{
			StartCoroutine("unityAD");
		}
		
	}
	
	IEnumerator unityAD(){
		
		int i = 0;
		// Twenty zero-second waits defer the call by that many yields.
		while (i < 20)
		{
			
			yield return new WaitForSeconds(0.0f);
			i++;
			
		}
		AdsManager.Instance.ShowUnityHeyzappApplovin();
		
	}


	public  void   callMediation(int u )
	{
		if (u == 1)
		{
			StartCoroutine("medAD");
		}
		
	}
	
	IEnumerator medAD(){
		
		int i = 0;
		while (i < 20)
		{
			
			yield return new WaitForSeconds(0.0f);
			i++;
			
		}
		AdsManager.Instance.showHezap_elseAplovin();
		
	}
	
}
