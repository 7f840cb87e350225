/*
 * Holds one food entry made of a type, an ordinal, a quantity and an id. JednakiSu treats two
 * entries as the same food when type and ordinal match, whatever their quantity or id.
 */
using UnityEngine;

public struct JednaHrana {
    public int tipHrane;
    public int redniBrojHrane;
    public int kolicinaHrane;
    public int idHrane;

    public bool JednakiSu(JednaHrana pom2)
    {
        if(tipHrane==pom2.tipHrane&&redniBrojHrane==pom2.redniBrojHrane)
        {
            return true;
        }
        else
            return false;
    }

    public void SmanjiKolicinuZaJedan()
    {
        kolicinaHrane -= 1;
    }

}
