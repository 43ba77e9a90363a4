/*
 * Component that only holds a public terrain identifier string.
 */
using UnityEngine;

public class EasyRoads3DTerrainID : MonoBehaviour
{
    public string terrainid;
	public EasyRoads3DTerrainID(){}
}
