/*
 * Callback type for loads, taking any number of untyped arguments.
 */
using ProtoBuf;
using UnityEngine;

public delegate void LoadCallBack(params object[] args);
