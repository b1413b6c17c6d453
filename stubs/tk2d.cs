// Stand-in for 2D Toolkit, not the package: the UI items and sprites that the game calls.
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
    public event Action<tk2dUIItem> OnReleaseUIItem;

    // The player lets go of the button.
    public void Release() => OnReleaseUIItem?.Invoke(this);
}

public class tk2dUIHoverDisabledItem : MonoBehaviour
{
    public bool Enabled = true;
}

public class tk2dUIScrollbar : MonoBehaviour
{
    float value;
    public event Action<tk2dUIScrollbar> OnScroll;

    public float Value
    {
        get => value;
        set
        {
            if (this.value != value)
            {
                this.value = value;
                OnScroll?.Invoke(this);
            }
        }
    }
}

public class tk2dUIToggleButton : tk2dUIItem
{
    bool isOn;
    public event Action<tk2dUIToggleButton> OnToggle;

    public bool IsOn
    {
        get => isOn;
        set
        {
            if (isOn != value)
            {
                isOn = value;
                OnToggle?.Invoke(this);
            }
        }
    }
}

public class tk2dUIToggleControl : tk2dUIToggleButton { }

public class tk2dUIToggleButtonGroup : MonoBehaviour
{
    public int SelectedIndex;
}

public class tk2dSprite : MonoBehaviour
{
    public string spriteName;
    /// <summary>
    /// Only records the name, unlike 2D Toolkit, whose sprite looks the name up in its collection
    /// and draws it.
    /// </summary>
    public void SetSprite(string name) => spriteName = name;
}

public class tk2dSlicedSprite : tk2dSprite { }
