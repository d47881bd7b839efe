using AssetUtility;
using UnityAssist;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class AnimationTests
{
    const float Frame = 1f / 30f;

    // A character as its bundle carries it: its controller (Speed, Grounded and Combo, and a base
    // layer that starts in Idle), the parameters its AnimatorStateRecover saved in the editor, and
    // its clips, one entry empty.
    static GameObject Character(string name)
    {
        string parameters = string.Empty;
        string[] names = { "Speed", "Grounded", "Combo" }, types = { "Float", "Bool", "Int" };
        for (int i = 0; i < names.Length; ++i)
            parameters += string.Format("AnimatorStateRecover.parameters[{0}].name = {1}\nAnimatorStateRecover.parameters[{0}].nameHash = {2}\n" +
                "AnimatorStateRecover.parameters[{0}].type = {3}\n", i, names[i], Animator.StringToHash(names[i]), types[i]);
        AssetTests.WriteBundle("animationtests/" + name,
            "== GameObject " + name + "\n: Animator AnimatorStateRecover AnimationClipList\nAnimator.runtimeAnimatorController = $controller\n" + parameters +
            "AnimationClipList.m_Clips[0].clip = $attack\nAnimationClipList.m_Clips[1].clip = null\nAnimationClipList.m_Clips[2].clip = $die\n" +
            "== RuntimeAnimatorController controller\nparameter Float Speed 0.5\nparameter Bool Grounded false\nparameter Int Combo 1\n" +
            "layer Base Layer\nstate Idle $idle\nstate Run $run\n" +
            "== AnimationClip idle\n== AnimationClip run\n== AnimationClip attack\n== AnimationClip die\n");
        return (GameObject)Object.Instantiate(ResourceManager.LoadResource("animationtests/" + name));
    }

    [Fact]
    public void AnimatorStateRecoverRestoresStateAndParametersAfterReactivation()
    {
        var animator = Character("hero").GetComponent<Animator>();
        animator.SetFloat("Speed", 3f);
        animator.SetBool("Grounded", true);
        animator.SetInteger(Animator.StringToHash("Combo"), 4);
        animator.Play("Run", 0, 0.25f);
        Player.Frame(Frame);
        float playedTo = animator.GetCurrentAnimatorStateInfo(0).normalizedTime;

        animator.gameObject.SetActive(false);
        Player.Frame(Frame);
        Player.Frame(Frame);
        animator.gameObject.SetActive(true);

        AnimatorStateInfo state = animator.GetCurrentAnimatorStateInfo(0);
        Assert.Equal(Animator.StringToHash("Run"), state.shortNameHash);
        Assert.Equal(Animator.StringToHash("Base Layer.Run"), state.fullPathHash);
        Assert.Equal(0.25f + Frame, playedTo, 4);
        Assert.Equal(playedTo, state.normalizedTime, 4);
        Assert.Equal(3f, animator.GetFloat("Speed"));
        Assert.True(animator.GetBool("Grounded"));
        Assert.Equal(4, animator.GetInteger("Combo"));
    }

    [Fact]
    public void AnimationClipListFindsItsSavedClipsByName()
    {
        var list = Character("monster").GetComponent<AnimationClipList>();

        Assert.Equal("die", list.Find("die").name);
        Assert.Equal("attack", list.Find("attack").name);
        Assert.Null(list.Find("run"));
    }
}
