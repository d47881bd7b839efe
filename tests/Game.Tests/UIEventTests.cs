using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class UIEventTests
{
    const float Frame = 1f / 30f;

    [Fact]
    public void GUIRootsCameraSendsAHostTouchToTheWidgetUnderIt()
    {
        GameObject root = GUIRoot.GetUIRootObj();
        Camera camera = GUIRoot.GetCamera();
        Assert.Equal(LayerMask.NameToLayer("UI"), root.layer);
        Assert.Same(root.transform, camera.transform.parent);
        Assert.Same(camera, UICamera.mainCamera);

        var button = new GameObject("button") { layer = root.layer };
        button.transform.parent = root.transform;
        button.transform.localPosition = new Vector3(0.5f, 0f, 0f);
        button.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0f);
        var heard = new List<string>();
        UIEventListener listener = UIEventListener.Get(button);
        listener.onPress = (go, down) => heard.Add("press " + down);
        listener.onClick = go => heard.Add("click " + go.name);

        // the button's middle is a quarter of the screen's height right of its middle
        Vector3 middle = camera.WorldToScreenPoint(button.transform.position);
        Assert.Equal(Screen.width / 2f + Screen.height / 4f, middle.x, 2);
        Player.ReadInput(new StringReader(string.Format(System.Globalization.CultureInfo.InvariantCulture,
            "0.02 touch began 0 {0} {1}\n0.05 touch ended 0 {0} {1}\n0.08 touch began 1 10 10\n0.11 touch ended 1 10 10\n",
            middle.x, middle.y)));
        for (int frame = 0; frame < 5; ++frame)
            Player.Frame(Frame);

        Assert.Equal(new[] { "press True", "press False", "click button" }, heard);
        Object.DestroyImmediate(root);
    }
}
