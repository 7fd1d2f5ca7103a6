# Stand-in data for the MeteoGalicia forecast server (022 MeteoGalizaDownloadJob, setting SourceURL): writes
# wrf_arw_det_history_d02.nc4 beside this script, a small NetCDF classic (CDF-1) file laid out as the WRF 2D
# forecasts the job downloads and converts (x, y, 2-D lat/lon, hourly time, the variables it reads). README
# "Action Server" says how a try serves it.
import os, struct
def pad(b): return b + b'\0' * ((4 - len(b) % 4) % 4)
def name(s): b = s.encode(); return struct.pack('>i', len(b)) + pad(b)
CHAR, INT, FLOAT, DOUBLE = 2, 4, 5, 6
def att(n, v):
    if isinstance(v, str):
        b = v.encode(); return name(n) + struct.pack('>ii', CHAR, len(b)) + pad(b)
    if isinstance(v, float):
        return name(n) + struct.pack('>iif', FLOAT, 1, v)
def attlist(atts):
    if not atts: return b'\0' * 8
    return struct.pack('>ii', 0x0C, len(atts)) + b''.join(att(k, v) for k, v in atts)
NX, NY, NT = 4, 3, 3
dims = [('time', NT), ('y', NY), ('x', NX)]
D = {d: i for i, (d, _) in enumerate(dims)}
lon0, lat0, step = -9.2, 42.0, 0.12
vars_ = []
def var(n, ds, t, atts, values):
    vars_.append((n, ds, t, atts, values))
var('time', ['time'], DOUBLE, [('units', 'hours since 2024-01-01 00:00:00'), ('long_name', 'time')], [float(h) for h in range(NT)])
var('y', ['y'], FLOAT, [('units', 'km')], [12.0 * j for j in range(NY)])
var('x', ['x'], FLOAT, [('units', 'km')], [12.0 * i for i in range(NX)])
var('lat', ['y', 'x'], FLOAT, [('units', 'degrees_north')], [lat0 + step * j for j in range(NY) for i in range(NX)])
var('lon', ['y', 'x'], FLOAT, [('units', 'degrees_east')], [lon0 + step * i for j in range(NY) for i in range(NX)])
fields = {
    'prec': ('kg m-2', lambda t, j, i: 0.1 * t),
    'wind_gust': ('m s-1', lambda t, j, i: 8 + t + 0.5 * i),
    'mod': ('m s-1', lambda t, j, i: 5 + t + 0.25 * i),
    'dir': ('degree', lambda t, j, i: 270.0 + 10 * t),
    'u': ('m s-1', lambda t, j, i: 4 + t),
    'v': ('m s-1', lambda t, j, i: -2 + 0.5 * t),
    'temp': ('K', lambda t, j, i: 285 + t - 0.5 * j),
    'sst': ('K', lambda t, j, i: -999.0 if i == NX - 1 else 288 + 0.1 * t),
    'rh': ('1', lambda t, j, i: 0.8 - 0.05 * t),
}
for n, (u, f) in fields.items():
    atts = [('units', u)] + ([('_FillValue', -999.0)] if n == 'sst' else [])
    var(n, ['time', 'y', 'x'], FLOAT, atts, [float(f(t, j, i)) for t in range(NT) for j in range(NY) for i in range(NX)])
gatts = [('title', 'MeteoGalicia WRF 2D forecast, 12 km (stand-in)'),
         ('comment', 'Stand-in of the MeteoGalicia forecast file that 022 MeteoGalizaDownloadJob fetches: a 4 x 3 grid, 3 hourly instants, the variables the job converts')]
def size(t): return {INT: 4, FLOAT: 4, DOUBLE: 8}[t]
def data(t, vals): return pad(b''.join(struct.pack('>d' if t == DOUBLE else '>f', v) for v in vals))
def header(begins):
    h = b'CDF\x01' + struct.pack('>i', 0)
    h += struct.pack('>ii', 0x0A, len(dims)) + b''.join(name(d) + struct.pack('>i', l) for d, l in dims)
    h += attlist(gatts)
    h += struct.pack('>ii', 0x0B, len(vars_))
    for (n, ds, t, atts, vals), b in zip(vars_, begins):
        h += name(n) + struct.pack('>i', len(ds)) + b''.join(struct.pack('>i', D[d]) for d in ds)
        h += attlist(atts) + struct.pack('>iii', t, len(data(t, vals)), b)
    return h
hl = len(header([0] * len(vars_)))
begins, off = [], hl
for n, ds, t, atts, vals in vars_:
    begins.append(off); off += len(data(t, vals))
out = header(begins) + b''.join(data(t, vals) for n, ds, t, atts, vals in vars_)
open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'wrf_arw_det_history_d02.nc4'), 'wb').write(out)
