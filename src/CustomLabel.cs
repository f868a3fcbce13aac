/*
 * Inspector holder pairing a title object with a label; no behaviour.
 */
using UnityEngine;

public class CustomLabel : MonoBehaviour
{
		public GameObject title;
		public UILabel label;
}
