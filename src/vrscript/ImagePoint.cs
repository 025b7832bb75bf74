/*
 * Image hotspot that shows a texture on a "Show" child and scales it in or out with a TweenScale.
 * SetImage must run before Play or Stop: it finds the collider, the Show child, its material and
 * tween, applies the texture and computes the target scale from the image's proportions. Play
 * enables child 0's mesh, hides child 1's and tweens up to that scale. Stop reverses the meshes
 * and tweens down to zero.
 */
using UnityEngine;

public class ImagePoint : IPoint
{
    //图片的材质
    private Material showMat;
    //缩放
    private TweenScale tweenScale;
    //缩放的物体
    private Transform showTran;
    //缩放的效果
    private Vector3 showVec;
    //x的值限制
    public float x_Value = 1f;

    private void Start()
    {
    }

    public override void Play()
    {
        base.Play();

        //---------资源点动态加载--调节坐标模型贴图--------------
        transform.GetChild(1).GetComponent<MeshRenderer>().enabled = false;
        transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
        //---------资源点动态加载--调节坐标模型贴图--------------

        tweenScale.from = showTran.localScale;
        tweenScale.to = showVec;
        // Because from is the current scale, a Play that interrupts a Stop grows from wherever the
        // shrink had reached.
        tweenScale.ResetToBeginning();
        tweenScale.enabled = true;
    }

    public override void Stop()
    {
        base.Stop();

        //---------资源点动态加载--调节坐标模型贴图--------------
        transform.GetChild(1).GetComponent<MeshRenderer>().enabled = true;
        transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
        //---------资源点动态加载--调节坐标模型贴图--------------

        tweenScale.from = showTran.localScale;
        tweenScale.to = Vector3.zero;
        tweenScale.ResetToBeginning();
        tweenScale.enabled = true;
    }

    //设置贴图
    public void SetImage(Texture image)
    {
        //询问碰撞体
        SetCollider();
        //找到物体
        showTran = transform.Find("Show");
        //找打材质
        showMat = showTran.GetComponent<MeshRenderer>().material;
        //找到缩放脚本
        tweenScale = showTran.GetComponentInChildren<TweenScale>();

        // Width stays at x_Value and height follows the image's aspect ratio. x_Value * height is
        // a float before the division, so there is no integer truncation; x_Value 1 with an
        // 800x400 image gives (1, 0.5, 1).
        float showY = x_Value * image.height / image.width;
        Vector3 v3 = new Vector3(x_Value, showY, 1f);
        showVec = v3;
        showMat.mainTexture = image;

        //---------资源点动态加载--调节坐标模型贴图--------------
        transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
        //---------资源点动态加载--调节坐标模型贴图--------------
    }
}
