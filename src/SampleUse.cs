/*
 * Another Unity component with no fields or methods declared.
 */
using UnityEngine;

public class SampleUse : MonoBehaviour
{
}
