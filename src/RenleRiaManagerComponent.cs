/*
 * A Unity component that declares no members of its own.
 */
using UnityEngine;

public class RenleRiaManagerComponent : MonoBehaviour
{
}
