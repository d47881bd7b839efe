local obj = TestClass.TestClass()
obj.Text = "hello"
TestClass.StaticText = "shared"

text = obj.Text
appended = obj:AppendText("a")
staticText = TestClass.StaticText
staticCall = TestClass.StaticGetText("b")

TestClass.TestFuncRef(function() called = "yes" end)
Debug.LogWarning("from lua")
