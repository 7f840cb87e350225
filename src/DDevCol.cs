/*
 * Placed on a tool, this forwards 3D collision enter and exit with any object tagged "caries" to
 * that object's DCaries. It passes the tool's Dtype as an index from 0 to 3.
 */
using UnityEngine;

public class DDevCol : MonoBehaviour
{
    public enum DeviceType { type0, type1, type2, type3 }
    public DeviceType Dtype;



    /// <summary>
    /// The index follows the DeviceType case, so reordering the enum changes which caries type each
    /// tool treats. Every tagged object must carry DCaries, or the GetComponent result is null and
    /// the call throws.
    /// </summary>
    void OnCollisionEnter(Collision o)
    {
        if (o.gameObject.CompareTag("caries"))
        {
            switch (Dtype)
            {
                case DeviceType.type0:
                    o.transform.GetComponent<DCaries>().CollisionD(0);
                    break;
                case DeviceType.type1:
                    o.transform.GetComponent<DCaries>().CollisionD(1);
                    break;
                case DeviceType.type2:
                    o.transform.GetComponent<DCaries>().CollisionD(2);
                    break;
                case DeviceType.type3:
                    o.transform.GetComponent<DCaries>().CollisionD(3);
                    break;
            }
        }
    }

    /// <summary>
    /// On exit, the same index is sent so the spot can clear the flag that this tool armed.
    /// </summary>
    void OnCollisionExit(Collision o)
    {
        if (o.gameObject.CompareTag("caries"))
        {
            switch (Dtype)
            {
                case DeviceType.type0:
                    o.transform.GetComponent<DCaries>().ExitCollisionD(0);
                    break;
                case DeviceType.type1:
                    o.transform.GetComponent<DCaries>().ExitCollisionD(1);
                    break;
                case DeviceType.type2:
                    o.transform.GetComponent<DCaries>().ExitCollisionD(2);
                    break;
                case DeviceType.type3:
                    o.transform.GetComponent<DCaries>().ExitCollisionD(3);
                    break;
            }
        }
    }
}
