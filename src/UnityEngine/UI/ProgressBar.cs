/*
 * Shows progress by scaling an assigned image along x, and sets its tint through barColor.
 */
using UnityEngine;

namespace UnityEngine.UI {
	public class ProgressBar : MonoBehaviour {

		public Image bar;
		

		public Color barColor {
			get {
				return bar.color;
			}

			set {
				bar.color = value;
			}
		}

		public float barValue {
			
			get{
				return bar.transform.localScale.x;
				
			}
			
			set{
				// Inputs are clamped to 0..1, so 1.4 becomes full width.
				bar.transform.localScale= new Vector3( Mathf.Clamp(value,0,1f),1f,1f);
				
			}
		}
	}
}
