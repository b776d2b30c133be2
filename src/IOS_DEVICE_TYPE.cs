/*
 * iOS device models by generation, with Other for anything not listed.
 */
using UnityEngine;

public enum IOS_DEVICE_TYPE { Other, iPhone3, iPhone4, iPhone5, iPhone6, iPhone6p }
