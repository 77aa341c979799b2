/*
 * Lets a Component field be read back as an interface type through an as cast, which gives null
 * when the component does not implement that type.
 */
using UnityEngine;

public class InterfaceWrapper : MonoBehaviour
{
    public Component interfaceComponent;

    public T AsInterface<T>() where T : class
    {
        return interfaceComponent as T;
    }

    public static T AsInterface<T>(Component component) where T : class
    {
        return component as T;
    }
}
