/*
 * A delegate that takes an Octets buffer and an int and returns a string.
 */
using GNET.Common;

public delegate string PONRECEIVEHELPSTATES(Octets data, int myInt);
