#!/bin/bash
# Stand-in for the local network that Scan Network pings: this machine's own network
# must never be scanned. As root, it makes network namespace "scanlab" (this computer,
# 10.20.30.10/24), joined by a veth pair to namespace "scanlab-lan", which holds the
# devices 10.20.30.1 (router, gateway and DNS), 10.20.30.5 and 10.20.30.20, then runs
# its arguments inside "scanlab": stubs/scanlab.sh COMMAND [ARGS...]
set -e
if [ ! -e /run/netns/scanlab ]; then
    ip netns add scanlab
    ip netns add scanlab-lan
    ip link add eth0 netns scanlab type veth peer name lan0 netns scanlab-lan
    ip -n scanlab addr add 10.20.30.10/24 dev eth0
    ip -n scanlab link set lo up
    ip -n scanlab link set eth0 up
    ip -n scanlab route add default via 10.20.30.1
    for device in 1 5 20; do
        ip -n scanlab-lan addr add 10.20.30.$device/24 dev lan0
    done
    ip -n scanlab-lan link set lo up
    ip -n scanlab-lan link set lan0 up
    # Answers each lookup on port 53 at once with port unreachable, so unnamed addresses fail fast.
    ip netns exec scanlab-lan sysctl -qw net.ipv4.icmp_ratelimit=0
fi
mkdir -p /etc/netns/scanlab
echo 'nameserver 10.20.30.1' > /etc/netns/scanlab/resolv.conf
cat > /etc/netns/scanlab/hosts <<HOSTS
127.0.0.1 localhost
10.20.30.10 $(hostname)
10.20.30.1 router.lan
10.20.30.5 printer.lan
10.20.30.20 nas.lan
HOSTS
exec ip netns exec scanlab "$@"
