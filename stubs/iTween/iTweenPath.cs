// Stand-in for iTween's path part, which no registry serves: a named list of nodes that a MoveTo
// with "path" follows. The host in play/ lays the paths that the levels name.
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    public string pathName;
    public Vector3[] nodes;

    /// <summary>A copy of the nodes of the live path of that name, or null.</summary>
    public static Vector3[] GetPath(string requestedName)
    {
        foreach (var go in Engine.objects)
            foreach (var part in go.components)
                if (part is iTweenPath path && path.pathName == requestedName)
                    return (Vector3[])path.nodes.Clone();
        return null;
    }
}
