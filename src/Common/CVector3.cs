/*
 * Wraps a Unity Vector3 so its components can be read and written as text. Getters format each
 * component with "f4", setters and the string constructor use float.Parse, and Convert reads text
 * shaped like "(x, y, z)" into a new instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CVector3
{
	private Vector3 vector ;
	public CVector3 (){
		this.vector = new Vector3();
        
	}
	public CVector3 (Vector3 vector){
		this.vector = vector;
	}
	public	CVector3(float x, float y, float z){
        
        vector = new Vector3(x, y, z);
	}
	public CVector3(string x, string y, string z){
        
        vector = new Vector3(float.Parse(x),float.Parse(y),float.Parse(z));
	}
	
	/// <summary>
	/// A component reads back with exactly four decimals, so 1.23456 becomes "1.2346". Text that
	/// float.Parse cannot read throws.
	/// </summary>
	public string x{
		get{return this.vector.x.ToString("f4");}
		set { this.vector.x = float.Parse(value); }
	}
	public string y{
		get{return this.vector.y.ToString("f4");}
		set { this.vector.y= float.Parse(value); }
	}
	public string z{
			get{return this.vector.z.ToString("f4");}
			set { this.vector.z= float.Parse(value); }
		}

	public Vector3 GetVector(){
		return this.vector;
	}
	public void SetVector(Vector3 vector){
		this.vector = vector;
	}
    public override string ToString()
    {
        // Builds on the string properties, so a vector (1, 2, 3) prints as
        // "(1.0000,2.0000,3.0000)".
        return string.Format("({0},{1},{2})", x, y, z);
    }
    public string ToString(string format)
    {
        return this.GetVector().ToString(format);
    }

    //将字符串转化为CVector3
    public static CVector3 Convert(string value)
    {
        //格式化：(-0.051650, 0.000000, -0.325350)
        //去除左右括号
        value = value.Remove(0, 1);
        // The first and last characters are dropped without being checked, on the assumption that
        // they are the brackets.
        value = value.Remove(value.Length-1, 1);

        // "(-0.05, 0, 1)" splits into "-0.05", " 0" and " 1", and float.Parse accepts the leading
        // spaces. Parts after the third are ignored. Fewer than three parts makes the array index
        // throw.
        string[] array = value.Split(',');
        CVector3 result = new CVector3(array[0], array[1], array[2]);
        return result;
    }
}
