/*
 * Shared end callback delegate and option enums for spline wrapping, orientation and endpoints.
 */
using UnityEngine;

public delegate void OnEndCallback();

public enum eWrapMode { ONCE, LOOP };
public enum eOrientationMode { NODE, TANGENT };
public enum eEndPointsMode { AUTO, AUTOCLOSED, EXPLICIT };
