// Stand-in for the car controller package's camera: it renders nothing and only keeps the
// vehicle it follows.
using UnityEngine;

/// <summary>
/// Stand-in: the camera that follows the player's car.
/// </summary>
public class RCC_Camera : MonoBehaviour
{
    public GameObject playerCar;

    /// <summary>
    /// Follows the active object tagged "Player" (cars; robots are tagged "PlayerT").
    /// </summary>
    public void UpdatePlayer()
    {
        playerCar = GameObject.FindGameObjectWithTag("Player");
    }
}
