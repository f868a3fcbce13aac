/*
 * Jumps a card along a three-point iTween path: from orginalPoint, up through a raised midpoint,
 * down to its parent's origin. A dust effect is shown when it lands. The dust object is created on
 * the first play and reused after that. OnDestroy removes it together with this component's named
 * path from iTweenPath's static registry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleCardJump : MonoBehaviour
{
	private GameObject dust;
	public Vector3 orginalPoint;
	private Vector3[] paths = new Vector3[3];

	void OnDestroy ()
	{
		iTweenPath path = this.GetComponent<iTweenPath> ();
		iTweenPath.paths.Remove (path.pathName);
		UnityEngine.Object.Destroy (dust);
	}


	public void play()
	{
		if (dust == null) {
			dust = UnityEngine.Object.Instantiate(ResManager.LoadRes("Prefab/Battle/dust")) as GameObject;
			dust.SetActive(false);
			NGUITools.AddToChild(this.transform.GetChild(0).gameObject, dust);
		}

		iTweenPath path = this.GetComponent<iTweenPath> ();

		transform.position = orginalPoint;

		path.nodes[0] = orginalPoint;
		// The midpoint is a third of the start x at height 15, so a start x of 9 gives (3, 15, 0).
		path.nodes[1] = new Vector3(orginalPoint.x / 3, 15, 0);
		// This is the parent's local origin in world space, the point the card lands on.
		path.nodes[2] = this.transform.parent.TransformPoint(new Vector3( 0, 0, 0 ));
		paths[0] = path.nodes[0];
		paths[1] = path.nodes[1];
		paths[2] = path.nodes[2];

		System.Random r = new System.Random ();
		// The duration is random in [0.2, 0.7) seconds, so cards started together land at
		// different times.
		float time = (float)r.NextDouble () * 0.5f + 0.2f;
		iTween.MoveTo(this.gameObject, iTween.Hash("path",paths,"time",time,"easeType",iTween.EaseType.easeInQuad, "oncomplete", "AnimationEnd"));      
	}

	private void AnimationEnd()
	{
		dust.SetActive(true);
	}
}
