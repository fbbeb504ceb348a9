// Stand-in for Unity: the player. It takes console commands as a person's mouse and keys, runs
// whole frames and shows the scene's objects. Tests call the same methods.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>Runs two frames (the pending scene loads, then starts), then one command per line until quit.</summary>
        public static void Run(TextReader input)
        {
            Engine.Frame();
            Engine.Frame();
            string line;
            while ((line = input.ReadLine()) != null && line.Trim() != "quit")
            {
                try
                {
                    Execute(line);
                }
                catch (System.Exception e) when (e is System.FormatException || e is System.IndexOutOfRangeException)
                {
                    Engine.Print("usage: click PATH | choose PATH N | type PATH TEXT | drag PATH X Y | mouse down|up | axis NAME VALUE | wait SECONDS | show [PATH] | quit");
                }
            }
        }

        static void Execute(string line)
        {
            string[] w = line.Trim().Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                return;
            switch (w[0])
            {
                case "click": Click(w[1]); break;
                case "choose": Choose(w[1], int.Parse(w[2])); break;
                case "type": Type(w[1], string.Join(" ", w.Skip(2))); break;
                case "drag": Drag(w[1], Number(w[2]), Number(w[3])); break;
                case "mouse": Mouse(w[1] == "down"); break;
                case "axis": Axis(w[1], Number(w[2])); break;
                case "wait": Wait(Number(w[1])); break;
                case "show": Show(w.Length > 1 ? w[1] : null); break;
                default: throw new System.FormatException();
            }
        }

        static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

        /// <summary>The first active object whose path is PATH or ends with /PATH, else the first such object.</summary>
        static GameObject Find(string path)
        {
            List<GameObject> fits = Engine.objects.Where(o => !o.destroyed && (o.transform.Path == path || o.transform.Path.EndsWith("/" + path))).ToList();
            GameObject found = fits.FirstOrDefault(o => o.activeInHierarchy) ?? fits.FirstOrDefault();
            if (found == null)
                Engine.Print("not found: " + path);
            return found;
        }

        /// <summary>The control on PATH, or null (and a refusal) when it or its object is off.</summary>
        static T Control<T>(string path) where T : Behaviour
        {
            GameObject go = Find(path);
            if (go == null)
                return null;
            T control = go.GetComponent<T>();
            if (control != null && control.enabled && go.activeInHierarchy)
                return control;
            Engine.Print("refused: " + path);
            return null;
        }

        public static bool Click(string path)
        {
            Button button = null;
            Engine.Frame(() =>
            {
                button = Control<Button>(path);
                button?.onClick.Invoke();
            });
            return button != null;
        }

        public static bool Choose(string path, int value)
        {
            Dropdown dropdown = null;
            Engine.Frame(() =>
            {
                dropdown = Control<Dropdown>(path);
                if (dropdown != null)
                    dropdown.value = value;
            });
            return dropdown != null;
        }

        /// <summary>Sets a Text as an input field would.</summary>
        public static void Type(string path, string text) => Engine.Frame(() =>
        {
            Text field = Find(path)?.GetComponent<Text>();
            if (field != null)
                field.text = text;
        });

        /// <summary>Pointer down on the object, moved to the screen point over five frames, released.</summary>
        public static bool Drag(string path, float x, float y)
        {
            GameObject go = null;
            var e = new PointerEventData();
            Engine.Frame(() =>
            {
                go = Find(path);
                if (go == null || !go.activeInHierarchy)
                {
                    go = null;
                    Engine.Print("refused: " + path);
                    return;
                }
                e.position = go.transform.position;
                // Unity's EventSystem raycasts from the pointer to choose the object that receives
                // pointer events. This stub does not: it sends down, drag and up events straight
                // to every handler component on the named object.
                foreach (IPointerDownHandler h in go.components.OfType<IPointerDownHandler>().ToList())
                    h.OnPointerDown(e);
            });
            if (go == null)
                return false;
            Vector2 from = e.position;
            for (int i = 1; i <= 5; i++)
                Engine.Frame(() =>
                {
                    e.position = new Vector2(from.x + (x - from.x) * i / 5, from.y + (y - from.y) * i / 5);
                    Input.mousePosition = e.position;
                    foreach (IDragHandler h in go.components.OfType<IDragHandler>().ToList())
                        h.OnDrag(e);
                });
            Engine.Frame(() =>
            {
                foreach (IPointerUpHandler h in go.components.OfType<IPointerUpHandler>().ToList())
                    h.OnPointerUp(e);
            });
            return true;
        }

        /// <summary>Holds (true) or releases (false) mouse button 0, then runs a frame.</summary>
        public static void Mouse(bool down)
        {
            Input.SetMouse(down);
            Engine.Frame();
        }

        public static void Axis(string name, float value) => Input.SetAxis(name, value);

        public static void Wait(float seconds)
        {
            for (int i = 0; i < System.Math.Round(seconds / 0.02f); i++)
                Engine.Frame();
        }

        /// <summary>Prints each active object below PATH (all when null) with what it shows.</summary>
        public static void Show(string path)
        {
            IEnumerable<GameObject> roots = path == null
                ? Engine.objects.Where(o => o.transform.parent == null).ToList()
                : new[] { Find(path) }.Where(o => o != null);
            foreach (GameObject root in roots)
                ShowTree(root.transform);
        }

        static void ShowTree(Transform t)
        {
            if (!t.gameObject.activeSelf)
                return;
            string line = t.Path + " " + t.position;
            foreach (Component c in t.gameObject.components)
            {
                if (c is Text text)
                    line += " text=\"" + text.text.Replace("\n", "\\n") + "\"" + (text.enabled ? "" : " hidden");
                else if (c is Button button)
                    line += " button=" + (button.enabled ? "on" : "off");
                else if (c is Dropdown dropdown)
                    line += " value=" + dropdown.value + " options=" + string.Join("|", dropdown.options.Select(o => o.text));
                else if (c is Image image)
                    line += " fill=" + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture);
            }
            Engine.Print(line);
            foreach (Transform child in t.children.ToList())
                ShowTree(child);
        }
    }
}
