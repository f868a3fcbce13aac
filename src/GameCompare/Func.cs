/*
 * Orders cards and sutras by quality from high to low, then by level from high to low. Items equal
 * in both compare as 0, so these comparers leave their relative order open.
 */
using UnityEngine;
using System.Collections;
namespace GameCompare {
	public class CardInfoCompare : System.Collections.Generic.IComparer<Card> {
		public int Compare(Card m, Card n){
			
			if(m.quality > n.quality){
				return -1;
			}else if(m.quality == n.quality)
			{
				if(m.level > n.level)
				{
					return -1;
				}else if(m.level == n.level)
				{
					return 0;
				}else
				{
					return 1;
				}
			}else{
				return 1;
			}
		}
	}


	public class SutraCompare : System.Collections.Generic.IComparer<Sutra> {
		public int Compare(Sutra m, Sutra n){
			
			if(m.quality > n.quality){
				return -1;
			}else if(m.quality == n.quality)
			{
				if(m.level > n.level)
				{
					return -1;
				}else if(m.level == n.level)
				{
					return 0;
				}else
				{
					return 1;
				}
			}else{
				return 1;
			}
		}
	}
}
