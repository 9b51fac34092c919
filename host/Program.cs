// The host: does the engine's part for the sample scene and no more. It loads the scene, draws a
// frame, then taps each button named on the command line, or delivers a URL as a push with a link.
using System;
using Lorrotix.Platform;
using UnityEngine;

public static class Program
{
    public static SampleScene Load()
    {
        SampleScene scene = new SampleScene();
        // The settings icon's art is missing.
        scene.textureSettings = new Texture { name = "Settings" };
        scene.SendMessage( "Awake" );
        scene.SendMessage( "Start" );
        Frame( scene, EventType.Repaint, new Vector2() );
        return scene;
    }

    // Taps the button drawn with this text at its centre.
    public static void Tap(SampleScene scene, string text)
    {
        Frame( scene, EventType.MouseUp, GUI.drawn[text].center );
    }

    static void Frame(SampleScene scene, EventType type, Vector2 position)
    {
        Event.current = new Event { type = type, mousePosition = position };
        scene.SendMessage( "OnGUI" );
    }

    public static void Main(string[] args)
    {
        SampleScene scene = Load();
        foreach (string arg in args) {
            if (Uri.IsWellFormedUriString( arg, UriKind.Absolute )) {
                GPNative.ReceivePush( arg );
            } else {
                Tap( scene, arg );
            }
        }
    }
}
