/*
 * A MonoBehaviour holding one GUITexture field, with empty Start and Update methods.
 */
using UnityEngine;

public class showarrowNow : MonoBehaviour
{
	private GUITexture showArr;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
