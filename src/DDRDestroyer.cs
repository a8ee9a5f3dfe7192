/*
 * Passes the object of any 2D collider entering this trigger to the manager's DestroyPiece.
 */
using UnityEngine;

public class DDRDestroyer : MonoBehaviour {

public DDRManager manager;

private void OnTriggerEnter2D(Collider2D collider)
{
	GameObject note=collider.gameObject;
	manager.DestroyPiece(note);
}
}
