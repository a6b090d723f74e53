// Stand-in for the outside minimap marker script: its icon shows on the minimap while isActive is set.
using UnityEngine;

public class MapMarker : MonoBehaviour
{
	public bool isActive = true;

	public GameObject icon;

	private void Update()
	{
		this.icon.SetActive(this.isActive);
	}
}
