/*
 * Raises the quality level by one each frame while the stored setting string is "2".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Options : MonoBehaviour {
	private string sliderTextString =  "2";

void Update()
{
		if (sliderTextString == "2") {
			QualitySettings.IncreaseLevel (true);
		}
}

}
