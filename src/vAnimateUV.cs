using UnityEngine;

public class vAnimateUV : MonoBehaviour
{

    public Vector2 speed;
    public Renderer _renderer;

    // Like Image component "Sprite" Ex: "_MainTex", "_BumpMap", ect
    public string[] textureParameters = { "_MainTex" };

    

    private Vector2 offSet;

    // Update is called once per frame
    void Update()
    {

        // With a repeating texture the scroll loops, e.g. speed.x 0.5 repeats every 2 seconds,
        // so the offset is kept in 0..1 and keeps its precision.
        offSet.x = Mathf.Repeat(offSet.x + speed.x * Time.deltaTime, 1f);
        offSet.y = Mathf.Repeat(offSet.y + speed.y * Time.deltaTime, 1f);

        for (int i = 0; i < textureParameters.Length; i++)
        {
            _renderer.material.SetTextureOffset(textureParameters[i], offSet);
        }
    }
}
