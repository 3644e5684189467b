// Stand-in for the Unity engine. Its WWW stands in for the ad server: it answers from the folder WWW_ROOT.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject = new GameObject();
        public static void print(object message) { Console.WriteLine(message); }
        public static void DontDestroyOnLoad(object target) { }
        /// <summary>
        /// Runs the routine to its end at once, unlike Unity, which resumes it once per frame after
        /// each yield.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } }
        public void SendMessage(string name)
        {
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }
    public class GameObject
    {
        public Transform transform = new Transform();
        public Renderer renderer = new Renderer();
    }
    public class Transform { public Vector3 localPosition; }
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }
    public class Renderer { public Material material = new Material(); }
    public class Material { public Texture2D mainTexture; }
    public enum TextureFormat { ARGB32 }
    public class Texture2D
    {
        public byte[] bytes;
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { }
    }
    public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }
    public static class Application { public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); } }
    public class WWWForm
    {
        public Dictionary<string, string> fields = new Dictionary<string, string>();
        public void AddField(string name, string value) { fields[name] = value; }
    }
    public class WWW
    {
        public string text, error;
        public bool isDone = true;
        byte[] bytes;
        public WWW(string url, WWWForm form = null)
        {
            string file = Path.Combine(Environment.GetEnvironmentVariable("WWW_ROOT") ?? ".", form != null ? form.fields["action"] + ".xml" : Path.GetFileName(url));
            if (File.Exists(file)) { bytes = File.ReadAllBytes(file); text = File.ReadAllText(file); }
            else error = "no answer: " + file;
        }
        /// <summary>
        /// Copies the raw file bytes, unlike Unity, which decodes PNG or JPG data into the
        /// texture's pixels.
        /// </summary>
        public void LoadImageIntoTexture(Texture2D texture) { texture.bytes = bytes; }
        public void Dispose() { }
    }
}
