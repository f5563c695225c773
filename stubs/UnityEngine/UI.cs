// Stands in for the Unity engine's UI controls and events.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public class UnityEvent<T>
    {
        readonly List<Action<T>> listeners = new List<Action<T>>();

        public void AddListener(Action<T> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T arg)
        {
            foreach (Action<T> call in listeners)
            {
                call(arg);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        /// <summary>
        /// Starts as all zeros in this stub, unlike Unity, whose Graphic colour starts white.
        /// </summary>
        public Color color;
    }

    public class Image : Graphic
    {
    }

    public class Text : Graphic
    {
        public string text;
    }

    public class Selectable : Behaviour
    {
        public Image image;
    }

    public class Slider : Selectable
    {
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        float current;

        /// <summary>A different value fires onValueChanged.</summary>
        public float value
        {
            get => current;
            set
            {
                // Accepts any number in this stub, unlike Unity, which first clamps it to the
                // slider's range (0 to 1 by default).
                if (current != value)
                {
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;
        }

        public List<OptionData> options = new List<OptionData>();
        public Text captionText;
        public UnityEvent<int> onValueChanged = new UnityEvent<int>();
        int current;

        /// <summary>
        /// Kept within the options. A different value shows the chosen option in the caption, then
        /// fires onValueChanged.
        /// </summary>
        public int value
        {
            get => current;
            set
            {
                value = Math.Clamp(value, 0, options.Count - 1);
                if (current != value)
                {
                    current = value;
                    captionText.text = options[value].text;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }
}
