/*
 * Holds one message string with the start and end times it spans.
 */
using UnityEngine;

public class JMessageData
{
	public string str;
	public float startTime;
	public float endTime;
}
