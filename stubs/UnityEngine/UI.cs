// Plain stand-in for the Unity engine's UI, not the engine itself: the parts that the game's
// scripts read and set, and a click that the player gives.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Button : Component
    {
        public bool interactable = true;
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary> A click: the listeners run while the button is active and interactable. </summary>
        public void Pulsar()
        {
            if (gameObject.activeInHierarchy && interactable) onClick.Invoke();
        }

        public class ButtonClickedEvent
        {
            readonly List<Action> oyentes = new List<Action>();

            public void AddListener(Action call)
            {
                oyentes.Add(call);
            }

            public void Invoke()
            {
                foreach (Action oyente in oyentes.ToArray()) oyente();
            }
        }
    }

    /// <summary> What is typed also shows in the field's child Text, as in the engine. </summary>
    public class InputField : Component
    {
        string texto = "";

        public string text
        {
            get { return texto; }
            set
            {
                texto = value;
                Text hijo = gameObject.GetComponentInChildren<Text>();
                if (hijo != null) hijo.text = value;
            }
        }
    }
}
