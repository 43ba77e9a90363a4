using UnityEngine;

public class k_EngancheCamion : MonoBehaviour {

// True once the truck's hitch has touched the trailer; the trailer wheels read it.
public bool enganchado;

void OnCollisionEnter(Collision collision) {
	if(collision.collider.name == "Acoplado")
		enganchado = true;
}

}
