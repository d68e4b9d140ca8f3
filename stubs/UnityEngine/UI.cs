// Stands in for Unity's UnityEngine.UI.
using System;

namespace UnityEngine.UI;

/// <summary>
/// Unlike Unity's Button, a MonoBehaviour, this is a plain Component, so Host.Frame sends it
/// nothing.
/// </summary>
public class Button : Component
{
    public ButtonClickedEvent onClick = new();
}

public class ButtonClickedEvent
{
    Action listeners;
    public void AddListener(Action call) => listeners += call;
    public void Invoke() => listeners?.Invoke();
}

public class Text : Component
{
    public string text;
}
