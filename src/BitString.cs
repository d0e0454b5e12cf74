/*
 * Holds two public integer fields, len and val, with no behavior.
 */
using LitJson;

class BitString
{
    public int len,val;
}
