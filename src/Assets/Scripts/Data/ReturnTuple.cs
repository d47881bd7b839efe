/// <summary>
/// Generic holders with one to seven public fields, value_0 through value_6, that let a method hand
/// back several typed results in one object. Each field starts at its type's default, so reading a
/// field the method never set gives null, zero or false.
/// </summary>
public class ReturnTuple<T0>
{
    public T0 value_0 = default(T0);
}
/// <summary>
/// Because these are classes rather than structs, they are passed by reference, so a callee can
/// fill an instance the caller supplies in place.
/// </summary>
public class ReturnTuple<T0,T1>
{
    public T0 value_0 = default(T0);
    public T1 value_1 = default(T1);
}
public class ReturnTuple<T0,T1,T2>
{
    public T0 value_0 =default(T0);
    public T1 value_1 = default(T1);
    public T2 value_2=default(T2);
}

public class ReturnTuple<T0, T1, T2, T3>
{
    public T0 value_0 = default(T0);
    public T1 value_1 = default(T1);
    public T2 value_2=default(T2);
    public T3 value_3 = default(T3);
}
public class ReturnTuple<T0, T1, T2, T3, T4>
{
    public T0 value_0 = default(T0);
    public T1 value_1 = default(T1);
    public T2 value_2=default(T2);
    public T3 value_3 = default(T3);
    public T4 value_4 = default(T4);
}
public class ReturnTuple<T0, T1, T2, T3, T4, T5>
{
    public T0 value_0 = default(T0);
    public T1 value_1 = default(T1);
    public T2 value_2=default(T2);
    public T3 value_3 = default(T3);
    public T4 value_4 = default(T4);
    public T5 value_5 = default(T5);
}
public class ReturnTuple<T0, T1, T2, T3, T4, T5, T6>
{
    public T0 value_0 = default(T0);
    public T1 value_1 = default(T1);
    public T2 value_2=default(T2);
    public T3 value_3 = default(T3);
    public T4 value_4 = default(T4);
    public T5 value_5 = default(T5);
    public T6 value_6 = default(T6);
}
