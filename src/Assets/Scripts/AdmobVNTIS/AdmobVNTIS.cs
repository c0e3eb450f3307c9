#if UNITY_ANDROID
using UnityEngine;

public enum AdHorizontalPosition
{
  CENTER_HORIZONTAL,
  LEFT,
  RIGHT
}

public enum AdMockupStyle
{
   DARK = 0,
   LIGHT = 1
}


public enum AdGender
{
   UNKNOWN = 0,
   MALE = 1,
   FEMALE = 2
}
#endif
