using UnityEngine;

/// <summary>
/// Opens the mosaic: switches from the player's camera to the mosaic's, as EndMosaicGame switches
/// back.
/// </summary>
public class MosaicAction : Action
{
	public MosaicGame mosaic;
	public Camera playerCamera;

	public override void StartAction()
	{
		playerCamera.enabled = false;
		mosaic.GetComponent<Camera>().enabled = true;
		mosaic.StartGame();
	}
}
