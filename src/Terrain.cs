/// <summary>
/// A Unity component exposing two material-name strings as public fields, with an Awake hook.
/// </summary>
public class Terrain : UnityEngine.MonoBehaviour
{
    public string StandardMaterial;
    public string HighMaterial;

    private void Awake()
    {
    }
}
