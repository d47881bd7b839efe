/*
 * Marshal writes an object to an OctetsStream or reads it back; Observer gets called with updates
 * from an Observable.
 */
using System;
using S2CGameData;
using UnityEngine;

namespace GNET.Common
{
    public interface Marshal
    {
        OctetsStream marshal( OctetsStream os );
        OctetsStream unmarshal( OctetsStream os );
    };

    public interface Observer
    {
        void update(Observable o, System.Object arg);
    }
}
