using System;
using System.Reflection;
using LuaInterface;
using UnityAssist;
using UnityEngine;
using Xunit;

public class AnimationTests
{
    const float Frame = 1f / 30f;

    static AnimationClip Clip(string name, float length)
    {
        var clip = new AnimationClip { name = name };
        clip.SetCurve("", typeof(Transform), "localPosition.x", AnimationCurve.Linear(0f, 0f, length, 1f));
        return clip;
    }

    static AnimatorControllerParameter Parameter(string name, AnimatorControllerParameterType type, float value)
    {
        return new AnimatorControllerParameter
        {
            name = name,
            type = type,
            defaultFloat = value,
            defaultInt = (int)value,
            defaultBool = value != 0f,
        };
    }

    // A character's controller as the game ships it: Speed, Grounded and Combo, and a base layer
    // that starts in Idle.
    static Animator Character(string name)
    {
        var controller = new RuntimeAnimatorController(
            new[]
            {
                Parameter("Speed", AnimatorControllerParameterType.Float, 0.5f),
                Parameter("Grounded", AnimatorControllerParameterType.Bool, 0f),
                Parameter("Combo", AnimatorControllerParameterType.Int, 1f),
            },
            new RuntimeAnimatorController.Layer
            {
                name = "Base Layer",
                defaultWeight = 1f,
                states = new[]
                {
                    new RuntimeAnimatorController.State { name = "Idle", motion = Clip("idle", 1f) },
                    new RuntimeAnimatorController.State { name = "Run", motion = Clip("run", 2f) },
                },
            });
        var animator = new GameObject(name).AddComponent<Animator>();
        animator.runtimeAnimatorController = controller;
        return animator;
    }

    [Fact]
    public void AnimatorStateRecoverRestoresStateAndParametersAfterReactivation()
    {
        var animator = Character("hero");
        var recover = animator.gameObject.AddComponent<AnimatorStateRecover>();
        recover.parameters = Array.ConvertAll(animator.parameters, p => new AnimatorStateRecover.ControllerParameters(p));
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
        Assert.Equal(0.25f + Frame / 2f, playedTo, 4);
        Assert.Equal(playedTo, state.normalizedTime, 4);
        Assert.Equal(3f, animator.GetFloat("Speed"));
        Assert.True(animator.GetBool("Grounded"));
        Assert.Equal(4, animator.GetInteger("Combo"));
    }

    // The editor fills the list; the player deserializes it into the private field.
    static void SetClips(AnimationClipList list, params AnimationClip[] clips)
    {
        Type one = typeof(AnimationClipList).GetNestedType("OneAnimationClip", BindingFlags.NonPublic);
        Array entries = Array.CreateInstance(one, clips.Length);
        for (int i = 0; i < clips.Length; ++i)
        {
            object entry = Activator.CreateInstance(one);
            one.GetField("clip").SetValue(entry, clips[i]);
            entries.SetValue(entry, i);
        }
        typeof(AnimationClipList).GetField("m_Clips", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, entries);
    }

    [Fact]
    public void AnimationClipListFindsClipsByNameKeepingTheFirstOfADuplicate()
    {
        var list = new GameObject("monster").AddComponent<AnimationClipList>();
        AnimationClip attack = Clip("attack", 1f);
        AnimationClip die = Clip("die", 2f);
        SetClips(list, attack, null, die, Clip("attack", 3f));

        Assert.Same(die, list.Find("die"));
        Assert.Same(attack, list.Find("attack"));
        Assert.Null(list.Find("run"));
    }
}
