/*
 * Runs a timed intro with chained Invoke calls. Ready, For and Fun each appear readyForFunDuration
 * apart. After interval, those three are destroyed and Go is shown, then removed after
 * GoDisplayTime.
 */
using UnityEngine;

public class GetSetGo : MonoBehaviour {
	public GameObject Ready;
	public GameObject For;
	public GameObject Fun;
	public GameObject Go;
	
	public float readyForFunDuration;
	public float interval;
	public float GoDisplayTime;

	void Start () 
	{
		Ready.SetActive(false);
		For.SetActive(false);
		Fun.SetActive(false);
		Go.SetActive(false);
		
		Invoke("ShowReady", readyForFunDuration);
	}
	
	void ShowReady () 
	{
		Ready.SetActive(true);
		Invoke("ShowFor", readyForFunDuration);
	}
	
	void ShowFor () 
	{
		For.SetActive(true);
		Invoke("ShowFun", readyForFunDuration);
	}
	
	void ShowFun ()
	{
		Fun.SetActive(true);
		Invoke("ShowGo", interval);
	}
	
	void ShowGo ()
	{
		// Destroying these objects means this sequence can run only once per scene.
		Destroy(Ready);
		Destroy(For);
		Destroy(Fun);
		Go.SetActive(true);
		
		Invoke("RemoveGo", GoDisplayTime);		
	}
	
	void RemoveGo ()
	{
		Destroy(Go);
	}
}
